Table = "../data/persons.csv"
Output = "NonMandatoryZone"
Alternatives = {0: "3 * (NonMandatoryTours == 0)", 1: "0", 2: "0", 3: "0"}
LogsumCoefficient = 0.8
