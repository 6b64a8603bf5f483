Table = "../data/persons.csv"
Output = "SubTours"
Alternatives = {0: "0", 1: "SubTourEligible - 1"}
