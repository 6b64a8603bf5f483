Table = "../data/persons.csv"
Output = "StopZone"
Alternatives = {0: "3 * (Stops == 0)", 1: "-abs(Zone - 1)", 2: "-abs(Zone - 2)", 3: "-abs(Zone - 3)"}
