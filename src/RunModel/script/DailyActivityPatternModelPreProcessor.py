Table = "../data/persons.csv"
Columns = {"IsStudent": "int(SchoolZone > 0)"}
