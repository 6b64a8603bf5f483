Table = "../data/persons.csv"
Output = "WorkZone"
Alternatives = {1: "0", 2: "0.2", 3: "0.1"}
LogsumCoefficient = 0.8
