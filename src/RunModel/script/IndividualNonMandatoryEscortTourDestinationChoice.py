Table = "../data/persons.csv"
Output = "EscortZone"
Alternatives = {0: "3 * (Escort == 0)", 1: "0", 2: "0", 3: "0"}
LogsumCoefficient = 0.8
