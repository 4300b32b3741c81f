/*
 * Holds the bank account numbers used for direct deposit; IsUpdate is skipped by Newtonsoft JSON,
 * so it is never serialized.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace Pelraro.Jalmenia.Mobile.Models.DirectDeposit;

public class DirectDepositInformation()
{
    [JsonIgnore]
    public bool IsUpdate { get; set; }
    public string TransitNumber { get; set; }
    public string InstitutionNumber { get; set; }
    public string AccountNumber { get; set; }
}
