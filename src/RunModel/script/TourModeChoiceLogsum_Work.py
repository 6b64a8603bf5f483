Component = "TourModeChoiceLogit"
Table = "../data/persons.csv"
Output = "WorkMode"
Alternatives = {"Car": "0.5 - 0.4 * abs(Zone - WorkZone)", "Transit": "-0.6 * abs(Zone - WorkZone)", "Walk": "1 - 2 * abs(Zone - WorkZone)"}
