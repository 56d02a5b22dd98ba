using System;

namespace AL4
{
    public class AL4_Exception : Exception
    {
        public AL4_Exception()
        { }
    }
    
    public class E_Limit_exceeded : AL4_Exception
    {
        public int id;
        public E_Limit_exceeded(int id_exception)
        {
            id = id_exception;
        }
    }

    public class AL4_handler
    {
        public virtual void Handler()
        { }
    }

    public class Limit_handler: AL4_handler
    {
        public static bool Lock_raise;
        public static int Need_raise = -1;

        public override void Handler()
        {
            for(int i = 0; i < AL4_system.id_limits.Count; i++)
            {
                switch(AL4_system.kind_limits[i])
                {
                    case 0:
                        DateTime dt0 = new DateTime(1970, 1, 1);
                        TimeSpan ts0 = DateTime.Now.Subtract(dt0);
                        if ((long)ts0.TotalMilliseconds > AL4_system.value_limits[i])
                        {
                            if (Lock_raise)
                            {
                                Need_raise = AL4_system.id_limits[i];
                            }
                            else
                            {
                                throw new E_Limit_exceeded(AL4_system.id_limits[i]);
                            }
                        }
                        break;
                    case 1:
                        if (AL4_system.total_func > AL4_system.value_limits[i])
                        {
                            if (Lock_raise)
                            {
                                Need_raise = AL4_system.id_limits[i];
                            }
                            else
                            {
                                throw new E_Limit_exceeded(AL4_system.id_limits[i]);
                            }
                        }
                        break;
                    case 2:
                        if (AL4_system.total_loops > AL4_system.value_limits[i])
                        {
                            if (Lock_raise)
                            {
                                Need_raise = AL4_system.id_limits[i];
                            }
                            else
                            {
                                throw new E_Limit_exceeded(AL4_system.id_limits[i]);
                            }
                        }
                        break;
                }
            }
        }
    }
}
