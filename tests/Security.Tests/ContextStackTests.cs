using System;
using Jalvavel.Agent.Misc;
using Slps.Engine;
using Xunit;

namespace Security.Tests
{
    public class ContextStackTests
    {
        [Fact]
        public void PushedItemsPopInReverseOrder()
        {
            var stack = new ContextStack();
            var first = new ContextStackItemBase("first");
            var second = new ContextStackItemBase("second");

            stack.PushItem(first, false);
            stack.PushItem(second, true);

            var top = stack.PopItem();
            Assert.True(top.KeepBinaryCompatibility);
            Assert.NotSame(second, top.StackItem);
            Assert.Equal("second", top.StackItem.Value);
            Assert.Same(first, stack.PopItemBase(false));
        }

        [Fact]
        public void PoppedItemIsPushedAgainWithItsCompatibility()
        {
            var stack = new ContextStack();
            stack.PushItem(new ContextStackItemBase(5), true);
            var item = stack.PopItem();

            stack.PushItem(item);

            var again = stack.PopItem();
            Assert.True(again.KeepBinaryCompatibility);
            Assert.Equal(5, again.StackItem.Value);
        }

        [Fact]
        public void IntegerValuesPopAsIntegers()
        {
            var stack = new ContextStack();
            stack.PushItem(new ContextStackItemBase(new IntPtr(9)), false);
            stack.PushItem(new ContextStackItemBase(7), false);
            Assert.Equal(7, stack.PopItemAsInt());
            Assert.Equal(9, stack.PopItemAsInt());

            stack.PushItem(new ContextStackItemBase(new IntPtr(3)), false);
            stack.PushItem(new ContextStackItemBase(1L << 40), false);
            stack.PushItem(new ContextStackItemBase(-2), false);
            Assert.Equal(-2L, stack.PopItemAsInt64(false));
            Assert.Equal(1L << 40, stack.PopItemAsInt64(false));
            Assert.Equal(3L, stack.PopItemAsInt64(false));
        }

        [Fact]
        public void WrongTypeEmptyStackAndOverflowThrow()
        {
            var stack = new ContextStack();
            stack.PushItem(new ContextStackItemBase(1L), false);
            stack.PushItem(new ContextStackItemBase("text"), false);
            var wrongType = Assert.Throws<VerifyFailedException>(() => stack.PopItemAsInt64(false));
            Assert.IsType<InvalidProgramException>(wrongType.InnerException);
            Assert.Throws<VerifyFailedException>(() => stack.PopItemAsInt());

            var empty = Assert.Throws<VerifyFailedException>(() => stack.PopItem());
            Assert.Equal("{5FFAF85B-C696-42cd-88CC-D15FD720ADAC}", empty.Message);

            for (var i = 0; i < 256; i++)
            {
                stack.PushItem(new ContextStackItemBase(i), false);
            }
            var full = Assert.Throws<InternalErrorException>(() => stack.PushItem(new ContextStackItemBase(256), false));
            Assert.Equal("{BF2DD53A-8F16-49c6-838F-45FA52D6C8C0}", full.Message);

            stack.Clear();
            Assert.Throws<VerifyFailedException>(() => stack.PopItem());
        }
    }
}
