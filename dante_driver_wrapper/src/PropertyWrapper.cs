/*
 * Base for managed property wrappers: stores a numeric type fixed at construction and requires
 * subclasses to build wrappers from native pointers.
 */
using net.bradator.dante_driver_wrapper.native;
using dante_driver_wrapper;

public unsafe abstract class PropertyWrapper
{
	private uint m_type;
	public PropertyWrapper(uint type)
	{
		m_type = type;
	}

    public abstract unsafe PropertyWrapper parse(DanteProperty* pDanteProperty);

    public uint getPropertyType()
    {
        return m_type;
    }
}
