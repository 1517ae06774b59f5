using System;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using Xunit;

namespace SWSuite.Tests.Criteria
{
    public class CriteriaLanguageTests
    {
        public class Doc
        {
            public string Name { get; set; }
            public string Qty { get; set; }
            public string Config { get; set; }
        }

        private static ExpressionEvaluator Evaluator(string criteria, bool caseSensitive = false)
        {
            return new ExpressionEvaluator(new EvaluatorContextDescriptorDefault(typeof(Doc)), CriteriaOperator.Parse(criteria), caseSensitive);
        }

        [Theory]
        [InlineData("[Name] * 2")]
        [InlineData("Len([Name])")]
        [InlineData("'open text")]
        [InlineData("[Name] = ")]
        [InlineData("[Qty] = 1 = 1")]
        [InlineData("([Name] = 'a'")]
        public void TextOutsideTheLanguageFailsToParse(string criteria)
        {
            Assert.Throws<CriteriaParserException>(() => CriteriaOperator.Parse(criteria));
            Assert.Null(CriteriaOperator.TryParse(criteria));
        }

        [Fact]
        public void PrintingKeepsTheGroupingAndReadsBackTheSame()
        {
            string printed = CriteriaOperator.ToCStyleString(CriteriaOperator.Parse("not ([Qty] == 1 or [Name] != 'it''s') and [Name] + ([Config] + 1) = 'x'"));

            Assert.Equal("Not ([Qty] = 1 Or [Name] <> 'it''s') And [Name] + ([Config] + 1) = 'x'", printed);
            Assert.Equal(printed, CriteriaOperator.ToCStyleString(CriteriaOperator.Parse(printed)));
        }

        [Fact]
        public void TextPropertiesJoinAndCompareAsTheOperatorsSay()
        {
            Doc doc = new Doc { Name = "Bracket", Qty = "10", Config = null };

            Assert.Equal("Bracket_", Evaluator("[Name] + '_' + [Config]").Evaluate(doc));
            Assert.True(Evaluator("[Qty] > 9 And Not [Qty] > 10").Fit(doc));
            Assert.True(Evaluator("[Name] = 'BRACKET'").Fit(doc));
            Assert.False(Evaluator("[Name] = 'BRACKET'", true).Fit(doc));
            Assert.False(Evaluator("[Config] = 'Default' Or [Config] < 'Z'").Fit(doc));
        }

        [Fact]
        public void FitRejectsNonBooleanResultsAndUnknownProperties()
        {
            Doc doc = new Doc { Name = "Bracket" };

            Assert.Throws<InvalidOperationException>(() => Evaluator("[Name] + 'x'").Fit(doc));
            Assert.Throws<InvalidOperationException>(() => Evaluator("[Missing] = 1").Fit(doc));
        }
    }
}
