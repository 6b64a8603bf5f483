Table = "../data/persons.csv"
Output = "UniversityZone"
Alternatives = {0: "3 * (Age < 18 or Age > 25)", 1: "0", 2: "0", 3: "0"}
LogsumCoefficient = 0.8
