Table = "../data/persons.csv"
Output = "Vehicles"
Alternatives = {0: "0", 1: "Income / 40000 - 0.5", 2: "Income / 40000 + Workers - 2.5"}
