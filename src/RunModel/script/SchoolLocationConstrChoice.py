Table = "../data/persons.csv"
Output = "SchoolZone"
Alternatives = {0: "3 * (Age > 22)", 1: "-abs(Zone - 1)", 2: "-abs(Zone - 2)", 3: "-abs(Zone - 3)"}
