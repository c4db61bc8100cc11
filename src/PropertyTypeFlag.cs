/*
 * Byte flags: Game is bit 0x01, Actor is 0x02, and GameAndActor is both bits (0x03).
 */
using System;
[Flags]
public enum PropertyTypeFlag : byte
{
    None = 0x00,
    Game = 0x01,
    Actor = 0x02,
    GameAndActor =  Game | Actor,
}
