/*
 * Pairs a factory delegate with a BindingEntry, and declares an observable partial class.
 */
using Jalvavel.Agent;
using Jalvavel.Agent.Classification;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;

class TY2080_fensadex
{
  Func<Object> factory;
  BindingEntry binding;
}

partial class Tq2080_fensadex : IObservable<object>
{
}
