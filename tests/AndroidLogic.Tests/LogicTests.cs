/*
 * Checks the formula logic through its public calls. IsTotology returns a pair: whether the
 * formula always holds and, when it does not, an assignment that makes it false, written as
 * [atom=Bool,...]. FormulaDetect exposes a postfix token list and a table of atoms. In these
 * formulas digits are atoms, and ! & | > = and parentheses are operators; B acts as a false
 * constant, and malformed text is expected to throw.
 */
using System;
using System.Collections.Generic;
using Logic;
using Xunit;

namespace AndroidLogic.Tests
{
    public class LogicTests
    {
        [Fact]
        public void IsTotologyNamesTheFalsifyingAssignment()
        {
            Assert.True(CalculateFormula.IsTotology("1|!1").Item1);
            // 1>2 is false only when 1 is true and 2 is false, and the atoms appear in the order
            // 1, 2.
            Assert.Equal(Tuple.Create(false, "[1=True,2=False]"), CalculateFormula.IsTotology("1>2"));
        }

        [Fact]
        public void EquivalenceChecksBothImplications()
        {
            Assert.True(CalculateFormula.IsTotology("(1>2)=(!1|2)").Item1);
            // 1>(1|2) holds, (1|2)>1 does not.
            Assert.Equal(Tuple.Create(false, "[1=False,2=True]"), CalculateFormula.IsTotology("1=(1|2)"));
            // Nested and repeated equivalences: the first always holds, the second is just 1.
            Assert.True(CalculateFormula.IsTotology("(1=2)|(1=!2)").Item1);
            Assert.Equal(Tuple.Create(false, "[1=False]"), CalculateFormula.IsTotology("1=1=1"));
        }

        [Fact]
        public void ConstantsAreTrueAndFalse()
        {
            Assert.True(CalculateFormula.IsTotology("!B").Item1);
            Assert.False(CalculateFormula.IsTotology("B").Item1);
        }

        [Theory]
        [InlineData("")]
        [InlineData("1>")]
        [InlineData("(1&(2")]
        public void MalformedInputThrows(string formula)
        {
            Assert.ThrowsAny<Exception>(() => CalculateFormula.IsTotology(formula));
        }

        [Fact]
        public void FormulaDetectBuildsPostfixAndAtoms()
        {
            var detect = new FormulaDetect("1&!2>1");
            // In the postfix list, ! applies to 2, & joins 1 with !2, and > comes last, so > binds
            // looser than &.
            Assert.Equal(new List<string> { "1", "2", "!", "&", "1", ">" }, detect.FormulaStack);
            // A repeated atom appears once in the table, and both atoms start false.
            Assert.Equal(new Dictionary<int, bool> { { 1, false }, { 2, false } }, detect.AtomicDictionary);
        }

        [Fact]
        public void ImplicationBindsLooserThanAndOnBothSides()
        {
            Assert.True(CalculateFormula.IsTotology("2&!1>!1&2").Item1);
            // 1>!2&3 groups as 1>((!2)&3), and this assignment makes the right side false: !2 is
            // true and 3 is false.
            Assert.Equal(Tuple.Create(false, "[1=True,2=False,3=False]"), CalculateFormula.IsTotology("1>!2&3"));
        }
    }
}
