Component = "TourModeChoiceLogit"
Table = "../data/persons.csv"
Output = "WorkBasedMode"
Alternatives = {"Car": "-0.3 * abs(Zone - SubTourZone)", "Walk": "1 - abs(Zone - SubTourZone)"}
