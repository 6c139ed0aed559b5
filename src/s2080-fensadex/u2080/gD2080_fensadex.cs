using System;
using System.Text.RegularExpressions;

public static class gD2080_fensadex {
    private static readonly Regex fwu = new Regex(@"\A[A-Z0-9]{5}(-[A-Z0-9]{5}){4}\z");

    public static void fwt(string activationKey) {
        if (!fwu.IsMatch(activationKey)) {
            throw new FormatException("The activation key is not five groups of five letters or digits.");
        }
    }
}
