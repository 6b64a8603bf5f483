Table = "../data/persons.csv"
Output = "SubTourStops"
Alternatives = {0: "1", 1: "SubTours - 1"}
