Table = "../data/persons.csv"
Output = "NonMandatoryTours"
Alternatives = {0: "1 - 2 * NonMandatoryEligible", 1: "0", 2: "(Pattern == 'N') - 1"}
