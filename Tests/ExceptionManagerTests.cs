/*
 * Checks that ExceptionStack keeps every added error as a row with its index, description, source
 * and details until it is cleared, and that GetExceptions turns a known code into its text and an
 * unknown one into "-1".
 */
using System.Data;
using ExceptionManager;
using Xunit;

public class ExceptionManagerTests
{
    [Fact]
    public void ErrorStackKeepsEveryEntryWithItsDescriptionSourceAndDetails()
    {
        ExceptionStack objException = new ExceptionStack();
        // The stack is cleared first because its state carries over from other tests.
        objException.ClearErrStack();

        objException.AddException("2001", "Login", "user refused");
        Assert.Equal("2001", objException.LastException);
        objException.AddException("-1", "Reader", "no such table");
        Assert.Equal("no such table", objException.LastException);

        DataTable errors = objException.GetAllExceptions().Tables[0];
        Assert.Equal(2, errors.Rows.Count);
        // The code "2001" is stored as its text, "Login error". The unknown code "-1" is stored
        // unchanged, and the index counts from 0.
        Assert.Equal(new object[] { "0", "Login error", "Login", "user refused" }, errors.Rows[0].ItemArray);
        Assert.Equal(new object[] { "1", "-1", "Reader", "no such table" }, errors.Rows[1].ItemArray);

        objException.ClearErrStack();
        Assert.Equal(0, objException.GetAllExceptions().Tables[0].Rows.Count);
    }

    [Fact]
    public void GetExceptionsReadsTheTextOfAKnownCodeAndMinusOneForAnUnknownOne()
    {
        ExceptionStack objException = new ExceptionStack();
        Assert.Equal("Database not connected", objException.GetExceptions("1001", "test"));
        Assert.Equal("Access violation", objException.GetExceptions("2005", "test"));
        // An unknown code returns the string "-1", not an exception.
        Assert.Equal("-1", objException.GetExceptions("9999", "test"));
    }
}
