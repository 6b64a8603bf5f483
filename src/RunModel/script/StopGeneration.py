Table = "../data/persons.csv"
Output = "Stops"
Alternatives = {0: "0", 1: "MandatoryTours / 2 - 0.5", 2: "NonMandatoryTours - 1.5"}
