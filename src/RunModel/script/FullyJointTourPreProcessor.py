Table = "../data/persons.csv"
Columns = {"JointEligible": "int(Workers < 2 or Pattern == 'N')"}
