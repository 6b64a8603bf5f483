Table = "../data/persons.csv"
Output = "NonMandatoryPeriod"
Alternatives = {"MD": "0", "PM": "Pattern == 'N'", "EV": "0.2"}
