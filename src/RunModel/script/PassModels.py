Table = "../data/persons.csv"
Output = "TransitPass"
Alternatives = {0: "0", 1: "(Age < 25) - Vehicles / 2"}
