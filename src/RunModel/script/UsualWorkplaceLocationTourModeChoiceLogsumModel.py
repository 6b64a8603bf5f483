Component = "TourModeChoiceLogit"
Table = "../data/persons.csv"
Output = "UsualWorkMode"
Alternatives = {"Car": "-0.3 * abs(Zone - UsualWorkZone)", "Walk": "1 - abs(Zone - UsualWorkZone)"}
