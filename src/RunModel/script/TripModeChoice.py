Table = "../data/persons.csv"
Output = "TripMode"
Alternatives = {"Car": "TourMode == 'Car'", "Transit": "TourMode == 'Transit'", "Walk": "0"}
