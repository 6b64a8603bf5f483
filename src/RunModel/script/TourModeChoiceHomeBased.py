Table = "../data/persons.csv"
Output = "TourMode"
Alternatives = {"Car": "CarSufficiency", "Transit": "TransitPass", "Walk": "-abs(Zone - WorkZone)"}
