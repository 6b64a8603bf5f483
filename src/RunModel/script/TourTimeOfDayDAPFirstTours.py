Table = "../data/persons.csv"
Output = "FirstTourPeriod"
Alternatives = {"AM": "MandatoryTours", "MD": "0", "PM": "0.5"}
