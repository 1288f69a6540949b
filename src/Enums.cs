/*
 * Small enums for stage, mode and level choices, plus two Flags sets whose power-of-two values
 * combine bitwise.
 */
using System;

// Enums
internal enum Stage					{ First, Second, Third, Fourth }
internal enum Mode					{ First, Second, Third }
internal enum Level					{ First, Second, Third, Fourth }

[Flags]
internal enum Features : int
{
	None			= 0x00,
	Primary			= 0x01,
	Secondary		= 0x02,
	Tertiary		= 0x04,
}

[Flags]
internal enum Behaviors : int
{
	First		= 0x01,
	Second		= 0x02,
	Third		= 0x04,
}
