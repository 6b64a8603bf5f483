Table = "../data/persons.csv"
Output = "SubTourZone"
Alternatives = {0: "3 * (SubTours == 0)", 1: "0", 2: "0", 3: "0"}
LogsumCoefficient = 0.8
