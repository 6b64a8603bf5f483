Table = "../data/persons.csv"
Output = "Escort"
Alternatives = {0: "0", 1: "2 * (Age < 12) - 1"}
