Table = "../data/persons.csv"
Output = "SecondTourPeriod"
Alternatives = {0: "2 * (MandatoryTours < 2)", "MD": "0", "PM": "FirstTourPeriod == 'AM'"}
