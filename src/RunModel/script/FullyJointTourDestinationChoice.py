Table = "../data/persons.csv"
Output = "JointZone"
Alternatives = {0: "3 * (JointTours == 0)", 1: "0", 2: "0", 3: "0"}
LogsumCoefficient = 0.8
