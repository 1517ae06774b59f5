// Stand-in for DevExpress.Data.Filtering.Helpers: evaluates a parsed criteria against an object,
// reading property paths through an evaluator context descriptor.
using System;
using System.ComponentModel;

namespace DevExpress.Data.Filtering.Helpers
{
    public class EvaluatorProperty
    {
        public EvaluatorProperty(string propertyPath)
        {
            PropertyPath = propertyPath;
        }

        public string PropertyPath { get; private set; }
    }

    public class EvaluatorContextDescriptorDefault
    {
        private readonly PropertyDescriptorCollection properties;
        private readonly Type reflectionType;

        public EvaluatorContextDescriptorDefault(PropertyDescriptorCollection properties)
        {
            this.properties = properties;
        }

        public EvaluatorContextDescriptorDefault(Type reflectionType)
        {
            this.reflectionType = reflectionType;
        }

        public EvaluatorContextDescriptorDefault(PropertyDescriptorCollection properties, Type reflectionType)
        {
            this.properties = properties;
            this.reflectionType = reflectionType;
        }

        /// <summary>
        /// Follows a dotted path ("A.B.C") from the source: the first name among the descriptor's
        /// properties (or those of its type, or of the source), each next one among the properties of
        /// the value reached, names matched ignoring case. A null on the way gives null; an unknown
        /// name throws.
        /// </summary>
        public virtual object GetPropertyValue(object source, EvaluatorProperty propertyPath)
        {
            object value = source;
            string[] names = propertyPath.PropertyPath.Split('.');
            for (int i = 0; i < names.Length; i++)
            {
                if (value == null)
                {
                    return null;
                }
                PropertyDescriptorCollection candidates = i == 0 && properties != null ? properties
                    : i == 0 && reflectionType != null ? TypeDescriptor.GetProperties(reflectionType)
                    : TypeDescriptor.GetProperties(value);
                PropertyDescriptor property = candidates.Find(names[i], true);
                if (property == null)
                {
                    throw new InvalidOperationException("Unknown property '" + names[i] + "' in '" + propertyPath.PropertyPath + "'");
                }
                value = property.GetValue(value);
            }
            return value;
        }
    }

    public class ExpressionEvaluator
    {
        private readonly EvaluatorContextDescriptorDefault descriptor;
        private readonly CriteriaOperator criteria;
        private readonly bool caseSensitive;

        public ExpressionEvaluator(EvaluatorContextDescriptorDefault descriptor, CriteriaOperator criteria, bool caseSensitive)
        {
            this.descriptor = descriptor;
            this.criteria = criteria;
            this.caseSensitive = caseSensitive;
        }

        /// <summary>
        /// The value of the criteria for the object; no criteria gives null.
        /// </summary>
        public object Evaluate(object theObject)
        {
            if (ReferenceEquals(criteria, null))
            {
                return null;
            }
            return criteria.Evaluate(new EvaluationContext(descriptor, theObject, caseSensitive));
        }

        /// <summary>
        /// Whether the object meets the criteria: no criteria fits everything, null does not fit, a
        /// value that is not Boolean is an error.
        /// </summary>
        public bool Fit(object theObject)
        {
            if (ReferenceEquals(criteria, null))
            {
                return true;
            }
            return EvaluationContext.ToBoolean(Evaluate(theObject));
        }
    }
}
