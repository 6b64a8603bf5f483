Table = "../data/persons.csv"
Output = "UsualWorkZone"
Alternatives = {0: "3 - 3 * IsWorker", 1: "0", 2: "0", 3: "0"}
LogsumCoefficient = 0.8
