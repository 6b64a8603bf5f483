Table = "../data/persons.csv"
Output = "Pattern"
Alternatives = {"M": "IsWorker + IsStudent", "N": "0.5", "H": "Age / 80"}
