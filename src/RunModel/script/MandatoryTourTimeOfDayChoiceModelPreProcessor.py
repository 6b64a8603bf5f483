Table = "../data/persons.csv"
Columns = {"MandatoryTours": "(Pattern == 'M') * (1 + (Income > 60000))"}
