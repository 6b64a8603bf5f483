Component = "TourModeChoiceLogit"
Table = "../data/persons.csv"
Output = "JointMode"
Alternatives = {"Car": "-0.3 * abs(Zone - JointZone)", "Walk": "1 - abs(Zone - JointZone)"}
