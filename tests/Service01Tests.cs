/*
 * Checks that MyMembership.GeneratePassword gives the requested length and exact count of
 * non-alphanumeric characters. It also checks that a password with none of them still passes
 * Pomocna.TestPassword. A zero length, or more special characters than the length allows, is
 * expected to throw ArgumentException.
 */
using System;
using System.Linq;
using PomocniLibrary;
using Service01;
using Xunit;

namespace Tests
{
    public class Service01Tests
    {
        [Fact]
        public void GeneratedPasswordsSuitTheMembershipSettings()
        {
            string password = MyMembership.GeneratePassword(4, 0);
            Assert.Equal(4, password.Length);
            Assert.True(password.All(char.IsLetterOrDigit));
            Assert.True(Pomocna.TestPassword(password));

            Assert.Equal(2, MyMembership.GeneratePassword(8, 2).Count(n => !char.IsLetterOrDigit(n)));
            Assert.Throws<ArgumentException>(() => MyMembership.GeneratePassword(0, 0));
            Assert.Throws<ArgumentException>(() => MyMembership.GeneratePassword(4, 5));
        }
    }
}
