using System;
using Jalvavel.Agent.Licensing;
using Xunit;

namespace Security.Tests
{
    public class UserTokenTests
    {
        [Fact]
        public void TokensOfOneUserAreEqual()
        {
            var store = new Permuted_UserToken_ImplementationExport();
            var alice = Permuted_UserToken_Export.CreateUserToken("alice", () => store);

            Assert.Equal(alice, Permuted_UserToken_Export.CreateUserToken("alice", () => store));
            Assert.Equal(alice.GetHashCode(), Permuted_UserToken_Export.CreateUserToken("alice", () => store).GetHashCode());
            Assert.NotEqual(alice, Permuted_UserToken_Export.CreateUserToken("bob", () => store));
            Assert.False(alice.Equals("alice"));
            Assert.Equal("alice", ((IUserToken)alice).Username);
            Assert.Equal("UserToken( Username: alice)", alice.ToString());
        }

        [Fact]
        public void LoadTimeIsReadFromTheStoreEachTime()
        {
            var store = new Permuted_UserToken_ImplementationExport { exp = new DateTime(2026, 1, 1) };
            var loads = 0;
            IUserToken token = Permuted_UserToken_Export.CreateUserToken("alice", () => { loads++; return store; });
            Assert.Equal(0, loads);

            store.exp = new DateTime(2026, 2, 1);
            Assert.Equal(new DateTime(2026, 2, 1), token.UserLoadTime);
            Assert.Equal(new DateTime(2026, 2, 1), ((IUserStore)store).LoadTime);
            Assert.Equal(1, loads);
        }
    }
}
