Table = "../data/persons.csv"
Output = "JointTours"
Alternatives = {0: "0", 1: "JointEligible - 0.5"}
