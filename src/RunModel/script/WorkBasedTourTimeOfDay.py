Table = "../data/persons.csv"
Output = "SubTourPeriod"
Alternatives = {"MD": "1", "PM": "0"}
