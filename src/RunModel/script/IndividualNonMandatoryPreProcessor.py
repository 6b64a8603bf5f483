Table = "../data/persons.csv"
Columns = {"NonMandatoryEligible": "int(Pattern != 'H')"}
