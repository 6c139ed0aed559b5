/*
 * BindingEntry holds a key and a value in private fields that no member exposes.
 */
using Jalvavel.Agent;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using Jalvavel.Agent.Storage;
using System.Composition;
using Jalvavel.Agent.Internal;
using System.Diagnostics.Contracts;

class BindingEntry
{
  String key;
  Object value;
}
