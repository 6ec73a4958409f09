/*
 * Holds the data of point associativity rules and has no logic of its own. PointAssociativityRule
 * stores a rule id, a point type, three object identifier and plane name pairs, and a center-based
 * flag. DisplayableAssociativityRule pairs such a rule with its own point type and a main and
 * secondary model object identifier.
 */
using GarlaDor.Drawing;

namespace GarlaDor.DrawingInternal
{
    /// <summary>
    /// A class containing the most relevant information of a point associativity rule.
    /// </summary>
    public class DisplayableAssociativityRule
    {
        /// <summary>
        /// Each member takes the integer value of its AssociativityPointTypeEnum counterpart, so
        /// the two enums convert through int. For example,
        /// (AssociationType)(int)AssociativityPointTypeEnum.ASS_CUT gives CUT.
        /// </summary>
        public enum AssociationType
        {
            DEFAULT = (int)AssociativityPointTypeEnum.ASS_DEFAULT,
            OBJECT = (int)AssociativityPointTypeEnum.ASS_OBJECT,
            CUT = (int)AssociativityPointTypeEnum.ASS_CUT,
            EDGE_CHAMFER = (int)AssociativityPointTypeEnum.ASS_EDGE_CHAMFER,
            GRID_RELATED = (int)AssociativityPointTypeEnum.ASS_GRID_RELATED,
            GRID_INTERSECTION = (int)AssociativityPointTypeEnum.ASS_GRID_INTERSECTION,
            GRID_LINE = (int)AssociativityPointTypeEnum.ASS_GRID_LINE,
            POUR_OBJECT = (int)AssociativityPointTypeEnum.ASS_POUR_OBJECT,
            POUR_BREAK = (int)AssociativityPointTypeEnum.ASS_POUR_BREAK,
            CENTER = (int)AssociativityPointTypeEnum.ASS_CENTER,
            REF_POINT = (int)AssociativityPointTypeEnum.ASS_REF_POINT
        }

        public PointAssociativityRule Rule { get; set; }
        /// <summary>
        /// This is separate from Rule.PointType, and nothing keeps the two in step.
        /// </summary>
        public AssociationType PointType { get; set; }
        public Identifier MainModelObjectIdentifier { get; set; }
        public Identifier SecondaryModelObjectIdentifier { get; set; }

        /// <summary>
        /// Stores the arguments as given, without checks, so rule and identifiers may be null.
        /// </summary>
        public DisplayableAssociativityRule(PointAssociativityRule rule, AssociationType pointType, Identifier mainModelObjectIdentifier, Identifier secondaryModelObjectIdentifier)
        {
            Rule = rule;
            PointType = pointType;
            MainModelObjectIdentifier = mainModelObjectIdentifier;
            SecondaryModelObjectIdentifier = secondaryModelObjectIdentifier;
        }
    }

    /// <summary>
    /// A class describing a point associativity rule.
    /// </summary>
    public class PointAssociativityRule
    {
        public int RuleId { get; set; }
        public AssociativityPointTypeEnum PointType { get; set; }
        /// <summary>
        /// Each object id goes with the plane name that has the same number.
        /// </summary>
        public Identifier ObjectId1 { get; set; }
        public string PlaneName1 { get; set; }
        public Identifier ObjectId2 { get; set; }
        public string PlaneName2 { get; set; }
        public Identifier ObjectId3 { get; set; }
        public string PlaneName3 { get; set; }
        public bool IsCenterBased { get; set; }
    }
}
