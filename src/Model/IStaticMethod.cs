namespace Model
{
    /// <summary>
    /// A static method found by name in the hot-fix code; each Run passes its arguments in order
    /// and returns the method's result (null for void).
    /// </summary>
    public abstract class IStaticMethod
    {
        public abstract object Run();
        public abstract object Run(object a);
        public abstract object Run(object a, object b);
        public abstract object Run(object a, object b, object c);
        public abstract object Run(object a, object b, object c, object d);
        public abstract object Run(object a, object b, object c, object d, object e);
        public abstract object Run(object a, object b, object c, object d, object e, object f);
        public abstract object Run(object a, object b, object c, object d, object e, object f, object g);
    }
}
