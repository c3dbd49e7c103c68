
namespace Altevan.ImageObjects
{
    /// <summary>
    /// OR's two patches to get the union
    /// </summary>
    internal class PatchCombinationSequencerLogicalOR : PatchCombinationSequencer
    {
        /// <summary>
        /// The constructor that will combine two patches with an OR
        /// combination
        /// </summary>
        /// <param name="patch0"></param>
        /// <param name="patch1"></param>
        public PatchCombinationSequencerLogicalOR(Patch patch0, Patch patch1)
            : base(patch0, patch1, false, false)
        {
            
        }

        /// <summary>
        /// The Combine function for the logical OR type combination of patches
        /// </summary>
        /// <param name="neighbourhood"></param>
        /// <returns></returns>
        public override bool Combine(int neighbourhood)
        {
            // Set when either patch covers the pixel.
            return neighbourhood != 0;
        }
    }

    /// <summary>
    /// EXOR's two patches to create a new patch
    /// </summary>
    internal class PatchCombinationSequencerLogicalEXCLUSIVEOR : PatchCombinationSequencer
    {
        /// <summary>
        /// The constructor that will combine two patches with an XOR
        /// combination
        /// </summary>
        /// <param name="patch0"></param>
        /// <param name="patch1"></param>
        public PatchCombinationSequencerLogicalEXCLUSIVEOR(Patch patch0, Patch patch1)
            : base(patch0, patch1, false, false)
        {

        }

        /// <summary>
        /// The combine function for the EXOR
        /// </summary>
        /// <param name="neighbourhood"></param>
        /// <returns></returns>
        public override bool Combine(int neighbourhood)
        {
            // Set when exactly one patch covers the pixel, neighbourhood 1 or 2.
            return neighbourhood != 0 && neighbourhood != 3;
        }
    }

    /// <summary>
    /// Logical AND for two patches
    /// </summary>
    internal class PatchCombinationSequencerLogicalAND : PatchCombinationSequencer
    {
        /// <summary>
        /// The constructor that will combine two patches with an AND
        /// combination
        /// </summary>
        /// <param name="patch0"></param>
        /// <param name="patch1"></param>
        public PatchCombinationSequencerLogicalAND(Patch patch0, Patch patch1)
            : base(patch0, patch1, true, true)
        {

        }

        /// <summary>
        /// The combine function for the logical AND
        /// </summary>
        /// <param name="neighbourhood"></param>
        /// <returns></returns>
        public override bool Combine(int neighbourhood)
        {
            // Set only where both patches cover the pixel.
            return neighbourhood == 3;
        }
    }

    /// <summary>
    /// Gets the patch resulting from an ANDNOT combination of
    /// two patches
    /// </summary>
    internal class PatchCombinationSequencerLogicalANDNOT : PatchCombinationSequencer
    {
        /// <summary>
        /// The constructor that will combine two patches with an ANDNOT
        /// combination
        /// </summary>
        /// <param name="patch0"></param>
        /// <param name="patch1"></param>
        public PatchCombinationSequencerLogicalANDNOT(Patch patch0, Patch patch1)
            : base(patch0, patch1, true, false)
        {

        }

        /// <summary>
        /// The Combine function for ANDNOT
        /// </summary>
        /// <param name="neighbourhood"></param>
        /// <returns></returns>
        public override bool Combine(int neighbourhood)
        {
            // Set where patch 0 covers the pixel and patch 1 does not.
            return neighbourhood == 1;
        }
    }
}
