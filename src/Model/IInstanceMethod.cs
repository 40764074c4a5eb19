namespace Model
{
    /// <summary>
    /// A method of one hot-fix object, found by name; each Run passes its arguments in order and
    /// returns the method's result (null for void).
    /// </summary>
    public abstract class IInstanceMethod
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
