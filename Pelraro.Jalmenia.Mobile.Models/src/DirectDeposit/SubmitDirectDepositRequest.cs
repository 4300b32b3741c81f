/*
 * Pairs a user id with the direct deposit details to be submitted.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Pelraro.Jalmenia.Mobile.Models.DirectDeposit;

public class SubmitDirectDepositRequest()
{
    public string UserId { get; set; }
    public DirectDepositInformation DirectDepositInformation { get; set; }
}
