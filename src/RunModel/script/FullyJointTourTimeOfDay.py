Table = "../data/persons.csv"
Output = "JointTourPeriod"
Alternatives = {"MD": "0", "PM": "Workers > 0", "EV": "0.5"}
