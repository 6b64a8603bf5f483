Table = "../data/persons.csv"
Output = "SubTourMode"
Alternatives = {"Car": "TourMode == 'Car'", "Walk": "0.5"}
