Component = "TourModeChoiceLogit"
Table = "../data/persons.csv"
Output = "EscortMode"
Alternatives = {"Car": "-0.3 * abs(Zone - EscortZone)", "Walk": "1 - abs(Zone - EscortZone)"}
