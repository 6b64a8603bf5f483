Table = "../data/persons.csv"
Columns = {"SubTourEligible": "int(Pattern == 'M' and IsWorker == 1)"}
