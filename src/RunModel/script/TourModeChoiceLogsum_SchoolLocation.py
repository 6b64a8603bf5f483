Component = "TourModeChoiceLogit"
Table = "../data/persons.csv"
Output = "UniversityMode"
Alternatives = {"Car": "-0.3 * abs(Zone - UniversityZone)", "Walk": "1 - abs(Zone - UniversityZone)"}
