Table = "../data/persons.csv"
Output = "StopPeriod"
Alternatives = {"AM": "FirstTourPeriod == 'AM'", "MD": "0", "PM": "0.5"}
