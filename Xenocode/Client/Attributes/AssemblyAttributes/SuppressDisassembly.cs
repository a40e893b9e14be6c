/*
 * Declares an empty internal attribute class that carries no data or behavior.
 */
using System;

namespace Xenocode.Client.Attributes.AssemblyAttributes
{
    class SuppressDisassembly : Attribute
    {
    }
}
