// Stand-in for WF3's System.Workflow.Activities.Rules: reads a rule condition from the workflow's
// .rules markup; only the value equality of a property of `this` and a literal is understood.
using System;
using System.IO;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Xml.Linq;

namespace System.Workflow.Activities.Rules
{
    public class RuleConditionReference : ActivityCondition
    {
        private static readonly XNamespace Workflow = "http://schemas.microsoft.com/winfx/2006/xaml/workflow";

        public string ConditionName { get; set; }

        /// <summary>
        /// Evaluates the named condition of the embedded resource "&lt;namespace&gt;.&lt;type name&gt;.rules"
        /// of the root workflow's type.
        /// </summary>
        public override bool Evaluate(Activity activity, IServiceProvider provider)
        {
            Activity root = activity;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            Type type = root.GetType();
            XDocument rules;
            using (Stream stream = type.Assembly.GetManifestResourceStream(type.Namespace + "." + type.Name + ".rules")
                ?? throw new InvalidOperationException("No rules resource for " + type.FullName + "."))
            {
                rules = XDocument.Load(stream);
            }
            XElement expression = rules.Descendants(Workflow + "RuleExpressionCondition")
                .Single(c => (string)c.Attribute("Name") == this.ConditionName)
                .Element(Workflow + "RuleExpressionCondition.Expression").Elements().Single();
            // WF3's RuleConditionReference evaluates any rule expression, including comparisons
            // and logical operators; this stub throws NotSupportedException for anything but one
            // top-level ValueEquality.
            if (expression.Name.LocalName != "CodeBinaryOperatorExpression" || (string)expression.Attribute("Operator") != "ValueEquality")
            {
                throw new NotSupportedException("Rule condition '" + this.ConditionName + "': only ValueEquality is supported.");
            }
            return Equals(Operand(expression, "Left", root), Operand(expression, "Right", root));
        }

        private static object Operand(XElement binary, string side, Activity root)
        {
            XElement operand = binary.Element(binary.Name.Namespace + (binary.Name.LocalName + "." + side)).Elements().Single();
            switch (operand.Name.LocalName)
            {
                case "CodePropertyReferenceExpression":
                    return root.GetType().GetProperty((string)operand.Attribute("PropertyName")).GetValue(root);
                case "CodePrimitiveExpression":
                    XElement literal = operand.Elements().Single().Elements().Single();
                    return Convert.ChangeType(literal.Value, Type.GetType("System." + literal.Name.LocalName));
                default:
                    throw new NotSupportedException("Rule expression " + operand.Name.LocalName + " is not supported.");
            }
        }
    }
}
