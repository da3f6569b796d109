//режимы интерфейса: идёт гонка, победа, поражение
public enum InterfaceMode
{
    Game,
    Win,
    Loose
}
