Table = "../data/persons.csv"
Columns = {"CarSufficiency": "int(Vehicles >= Workers)"}
