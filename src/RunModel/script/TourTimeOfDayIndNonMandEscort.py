Table = "../data/persons.csv"
Output = "EscortPeriod"
Alternatives = {"AM": "Escort", "PM": "0"}
