/*
 * Holds the settings for one scan: a wavelength range from WlBegin to WlEnd in steps of WlInc, the
 * wavelength where detector order switches, and an acquisition collection value. The constructor
 * supplies defaults of 400 to 1100 in steps of 2, a switch at 700 and a collection value of 300;
 * setters store values unchecked.
 */
namespace MH1034DLL
{
    public class ScanParams
    {
        private float mfWlBegin;
        private float mfWlEnd;
        private float mfWlInc;
        private float mfWlOrderTrans;  // Wavelength where detector order is transitioned
        private double mdAcqCollection;

        public float WlBegin
        {
            get { return mfWlBegin; }
            set { mfWlBegin = value; }
        }
        public float WlEnd
        {
            get { return mfWlEnd;  }
            set { mfWlEnd = value; }
        }
        public float WlInc
        {
            get { return  mfWlInc; }
            set { mfWlInc = value; }
        }
        public float WlOrderTrans
        { 
            get { return mfWlOrderTrans; }
            set { mfWlOrderTrans = value; }
        }
        public double AcqCollection
        {
            get { return mdAcqCollection; }
            set { mdAcqCollection = value; }
        }

        //  Default ScanParams
        public ScanParams()
        {
            mfWlBegin = 400;
            mfWlEnd = 1100;
            mfWlInc = 2;
            mfWlOrderTrans = 700;
            mdAcqCollection = 300;
        }


    }
}
