/*
 * Plain data holder with two public string fields, name and context.
 */
using System;

public class IntroduceVo
{
    public String name;
    public String context;
}
