/*
 * SampleRecord holds a timestamp, a label and three integer counters as public fields. Options
 * keeps one boolean and two strings behind plain get/set method pairs, with no validation or
 * defaults beyond the field initial values.
 */
using System;

public sealed class SampleRecord
{
    public DateTime Timestamp;
    public string  Label;
    public int  Hits;
    public int Misses;
    public int Errors;

}

public sealed class Options
{

    private bool isMenu;
    private string menu;
    private string message;

    public Options() {
        
    }

    public bool IsEnabled()
    {
        return this.isMenu;
    }
    public void SetEnabled(bool val)
    {
        this.isMenu = val;
    }

    public string GetPrimaryValue()
    {
        return this.menu;
    }
    public void SetPrimaryValue(string val)
    {
        this.menu = val;
    }

    public void SetSecondaryValue(string value)
    {
        this.message = value;
    }
    public string GetSecondaryValue()
    {
        return this.message;
    }
}
