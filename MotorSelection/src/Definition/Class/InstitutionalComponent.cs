/*
 * Holds a Part list that is filled on demand from a delegate on Comm.
 */
using System.Collections.Generic;

namespace MotorSelection.Definition.Class
{
    using System;
    

    [Serializable]
    public class InstitutionalComponent
    {

        public List<Part> Parts;


        public void ReadInfoFormXml()
        {
            // Without a delegate, Parts keeps its previous value, which is null if it was never
            // set.
            if (Comm.GetInstComponentFunc != null)
                Parts = Comm.GetInstComponentFunc();
        }
    }
}
