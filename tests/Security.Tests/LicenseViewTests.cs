using System;
using Jalvavel.Agent.Licensing;
using Xunit;

namespace Security.Tests
{
    public class LicenseViewTests
    {
        [Fact]
        public void LicenseIsPresentedFromItsData()
        {
            var data = new gQ2080_fensadex
            {
                dkz = "AB12C-DE34F-GH56I-JK78L-MN90P",
                dkx = gf2080_fensadex.jsw,
                dkm = new DateTime(2026, 1, 1),
                dkw = new DateTime(2025, 12, 24, 10, 0, 0),
                dky = new[] { new gL2080_fensadex { scn = "seats", sco = "5" } },
                dkq = true,
                dkl = new gP2080_fensadex { lbq = new DateTime(2027, 1, 1), lbs = TimeSpan.FromDays(7), lbt = 3, lbu = uint.MaxValue },
                dks = 4,
                dku = true,
                dkt = new[]
                {
                    new gO2080_fensadex { spn = "Pro", spo = new DateTime(2026, 6, 30) },
                    new gO2080_fensadex { spn = "Basic" },
                },
            };

            var view = LicenseView.FromLicenseData(data);
            ILicense license = view;

            Assert.Equal("AB12C-DE34F-GH56I-JK78L-MN90P", license.ActivationKey);
            Assert.False(license.IsEvaluation);
            Assert.Equal("5", view.customAttributes()["seats"]);
            Assert.Equal(DateTimeKind.Utc, view.issueDate().Kind);
            Assert.Equal(data.dkw, view.issueDate());
            Assert.Equal(DateTimeKind.Local, view.validFrom().Kind);
            Assert.Equal(data.dkm, view.validFrom());
            Assert.Equal(new DateTime(2027, 1, 1), view.validUntil());
            Assert.Equal(4, view.revisionNumber());
            Assert.Equal(TimeSpan.FromDays(7), view.gracePeriod());
            Assert.Equal("License( ActivationKey: AB12C-DE34F-GH56I-JK78L-MN90P)", view.ToString());

            var advanced = view.advanced();
            Assert.Same(advanced, view.advanced());
            Assert.Equal(3, advanced.ConcurrentUsageLimit);
            Assert.Equal(int.MaxValue, advanced.TotalUsageLimit);
            Assert.True(advanced.IsVirtualMachineAllowed);
            Assert.False(advanced.IsServerOSDenied);
            Assert.Equal(4, advanced.RevisionNumber);
            Assert.True(advanced.IsSubscription);
            Assert.Equal(new DateTime(2027, 1, 1), advanced.ExpirationDate);
            Assert.Equal(data.dkm, advanced.Period.StartDate);
            Assert.Equal(DateTimeKind.Local, advanced.Period.EndDate.Value.Kind);
            Assert.Equal(new DateTime(2027, 1, 1), advanced.Period.EndDate);

            var features = advanced.AllFeatures();
            Assert.Equal(2, features.Count);
            Assert.Equal(new DateTime(2026, 6, 30), features["Pro"].ExpirationDate);
            Assert.Equal(new DateTime(2026, 6, 30), features["Pro"].ValidUntil);
            Assert.Equal(new DateTime(2026, 6, 30), features["Pro"].EndDate);
            Assert.Null(features["Basic"].ExpirationDate);
            Assert.Equal(DateTime.MaxValue, features["Basic"].ValidUntil);
            Assert.Null(features["Basic"].EndDate);
        }

        [Fact]
        public void EvaluationWithNoEndDateAndNoLimits()
        {
            var data = new gQ2080_fensadex
            {
                dkz = "ZZZZZ-00000-ZZZZZ-00000-ZZZZZ",
                dkx = gf2080_fensadex.jsx,
                dky = new gL2080_fensadex[0],
                dkt = new gO2080_fensadex[0],
            };

            var view = LicenseView.FromLicenseData(data);
            var advanced = view.advanced();

            Assert.True(((ILicense)view).IsEvaluation);
            Assert.Empty(view.customAttributes());
            Assert.Equal(DateTime.MaxValue, view.validUntil());
            Assert.Null(advanced.ExpirationDate);
            Assert.Null(advanced.Period.EndDate);
            Assert.Null(advanced.ConcurrentUsageLimit);
            Assert.Null(advanced.TotalUsageLimit);
            Assert.Empty(advanced.AllFeatures());
            Assert.Equal(view, LicenseView.FromLicenseData(data));
            Assert.Equal(view.GetHashCode(), LicenseView.FromLicenseData(data).GetHashCode());
            Assert.NotEqual(view, LicenseView.FromLicenseData(new gQ2080_fensadex { dkz = "other" }));
        }
    }
}
