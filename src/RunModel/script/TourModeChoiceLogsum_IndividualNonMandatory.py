Component = "TourModeChoiceLogit"
Table = "../data/persons.csv"
Output = "NonMandatoryMode"
Alternatives = {"Car": "-0.3 * abs(Zone - NonMandatoryZone)", "Walk": "1 - abs(Zone - NonMandatoryZone)"}
