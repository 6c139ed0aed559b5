using System;
using System.Text.RegularExpressions;

public static class ActivationKeyFormat {
    private static readonly Regex Pattern = new Regex(@"\A[A-Z0-9]{5}(-[A-Z0-9]{5}){4}\z");

    public static void Verify(string activationKey) {
        if (!Pattern.IsMatch(activationKey)) {
            throw new FormatException("The activation key is not five groups of five letters or digits.");
        }
    }
}
