Table = "../data/persons.csv"
Columns = {"IsWorker": "int(18 <= Age < 65 and Workers > 0)"}
